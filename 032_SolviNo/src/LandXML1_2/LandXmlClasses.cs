namespace LandXML1_2 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("GPSReceiverDetails", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("GPSReceiverDetails")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GpsReceiverDetails {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<FieldNote> _fieldNote;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Feature> _feature;
        
        public GpsReceiverDetails() {
            this._fieldNote = new System.Collections.Generic.List<FieldNote>();
            this._feature = new System.Collections.Generic.List<Feature>();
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
                return this.FieldNote.Count != 0;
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
                return this.Feature.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Id { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("manufacturer")]
        public string Manufacturer { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("model")]
        public string Model { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("serialNumber")]
        public string SerialNumber { get; set; }
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("GPSSetup", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("GPSSetup")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GpsSetup {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TargetSetup> _targetSetup;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<GpsPosition> _gpsPosition;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<FieldNote> _fieldNote;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Feature> _feature;
        
        public GpsSetup() {
            this._targetSetup = new System.Collections.Generic.List<TargetSetup>();
            this._gpsPosition = new System.Collections.Generic.List<GpsPosition>();
            this._fieldNote = new System.Collections.Generic.List<FieldNote>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TargetSetup")]
        public System.Collections.Generic.List<TargetSetup> TargetSetup {
            get {
                return this._targetSetup;
            }
            private set {
                this._targetSetup = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TargetSetupSpecified {
            get {
                return this.TargetSetup.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GPSPosition")]
        public System.Collections.Generic.List<GpsPosition> GpsPosition {
            get {
                return this._gpsPosition;
            }
            private set {
                this._gpsPosition = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GpsPositionSpecified {
            get {
                return this.GpsPosition.Count != 0;
            }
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
                return this.FieldNote.Count != 0;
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
                return this.Feature.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Id { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("antennaHeight")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public double AntennaHeight { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("stationName")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string StationName { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("GPSAntennaDetailsID")]
        public string GpsAntennaDetailsId { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("GPSReceiverDetailsID")]
        public string GpsReceiverDetailsId { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("observationDataLink")]
        public string ObservationDataLink { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("stationDescription")]
        public string StationDescription { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("startTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StartTimeValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StartTimeValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? StartTime {
            get {
                if ((this.StartTimeValueSpecified == true)) {
                    return this.StartTimeValue;
                }
                else {
                    return new double?();
                }
            }
            set {
                this.StartTimeValue = value.GetValueOrDefault();
                this.StartTimeValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("stopTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StopTimeValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StopTimeValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? StopTime {
            get {
                if ((this.StopTimeValueSpecified == true)) {
                    return this.StopTimeValue;
                }
                else {
                    return new double?();
                }
            }
            set {
                this.StopTimeValue = value.GetValueOrDefault();
                this.StopTimeValueSpecified = value.HasValue;
            }
        }
    }
    
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("GPSVector", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("GPSVector")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GpsVector {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<PointType> _targetPoint;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<FieldNote> _fieldNote;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Feature> _feature;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<string> _coordGeomRefs;
        
        public GpsVector() {
            this._targetPoint = new System.Collections.Generic.List<PointType>();
            this._fieldNote = new System.Collections.Generic.List<FieldNote>();
            this._feature = new System.Collections.Generic.List<Feature>();
            this._coordGeomRefs = new System.Collections.Generic.List<string>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TargetPoint")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<PointType> TargetPoint {
            get {
                return this._targetPoint;
            }
            private set {
                this._targetPoint = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GPSQCInfoLevel1")]
        public GpsqcInfoLevel1 GpsqcInfoLevel1 { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("GPSQCInfoLevel2")]
        public GpsqcInfoLevel2 GpsqcInfoLevel2 { get; set; }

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
                return this.FieldNote.Count != 0;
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
                return this.Feature.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("dX")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public double Dx { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("dY")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public double Dy { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("dZ")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public double Dz { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("setupID_A")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string SetupIdA { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("setupID_B")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string SetupIdB { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("startTime", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime StartTimeValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StartTimeValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime? StartTime {
            get {
                if ((this.StartTimeValueSpecified == true)) {
                    return this.StartTimeValue;
                }
                else {
                    return new System.DateTime?();
                }
            }
            set {
                this.StartTimeValue = value.GetValueOrDefault();
                this.StartTimeValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("endTime", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime EndTimeValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool EndTimeValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime? EndTime {
            get {
                if ((this.EndTimeValueSpecified == true)) {
                    return this.EndTimeValue;
                }
                else {
                    return new System.DateTime?();
                }
            }
            set {
                this.EndTimeValue = value.GetValueOrDefault();
                this.EndTimeValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("horizontalPrecision")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double HorizontalPrecisionValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool HorizontalPrecisionValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? HorizontalPrecision {
            get {
                if ((this.HorizontalPrecisionValueSpecified == true)) {
                    return this.HorizontalPrecisionValue;
                }
                else {
                    return new double?();
                }
            }
            set {
                this.HorizontalPrecisionValue = value.GetValueOrDefault();
                this.HorizontalPrecisionValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("verticalPrecision")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double VerticalPrecisionValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool VerticalPrecisionValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? VerticalPrecision {
            get {
                if ((this.VerticalPrecisionValueSpecified == true)) {
                    return this.VerticalPrecisionValue;
                }
                else {
                    return new double?();
                }
            }
            set {
                this.VerticalPrecisionValue = value.GetValueOrDefault();
                this.VerticalPrecisionValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("purpose")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public PurposeType PurposeValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool PurposeValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PurposeType? Purpose {
            get {
                if ((this.PurposeValueSpecified == true)) {
                    return this.PurposeValue;
                }
                else {
                    return new PurposeType?();
                }
            }
            set {
                this.PurposeValue = value.GetValueOrDefault();
                this.PurposeValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("setID")]
        public string SetId { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("solutionDataLink")]
        public string SolutionDataLink { get; set; }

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
                return this.CoordGeomRefs.Count != 0;
            }
        }
    }
    
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("GradeModel", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("GradeModel")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GradeModel {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<GradeSurface> _gradeSurface;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Feature> _feature;
        
        public GradeModel() {
            this._gradeSurface = new System.Collections.Generic.List<GradeSurface>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GradeSurface")]
        public System.Collections.Generic.List<GradeSurface> GradeSurface {
            get {
                return this._gradeSurface;
            }
            private set {
                this._gradeSurface = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GradeSurfaceSpecified {
            get {
                return this.GradeSurface.Count != 0;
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
                return this.Feature.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public StateType StateValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StateValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public StateType? State {
            get {
                if ((this.StateValueSpecified == true)) {
                    return this.StateValue;
                }
                else {
                    return new StateType?();
                }
            }
            set {
                this.StateValue = value.GetValueOrDefault();
                this.StateValueSpecified = value.HasValue;
            }
        }
    }
    
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("GradeSurface", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("GradeSurface")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GradeSurface {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<PointType> _start;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Zones> _zones;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Feature> _feature;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<string> _surfaceRefs;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<string> _cgPointRefs;
        
        public GradeSurface() {
            this._start = new System.Collections.Generic.List<PointType>();
            this._zones = new System.Collections.Generic.List<Zones>();
            this._feature = new System.Collections.Generic.List<Feature>();
            this._surfaceRefs = new System.Collections.Generic.List<string>();
            this._cgPointRefs = new System.Collections.Generic.List<string>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Start")]
        public System.Collections.Generic.List<PointType> Start {
            get {
                return this._start;
            }
            private set {
                this._start = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartSpecified {
            get {
                return this.Start.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Zones")]
        public System.Collections.Generic.List<Zones> Zones {
            get {
                return this._zones;
            }
            private set {
                this._zones = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZonesSpecified {
            get {
                return this.Zones.Count != 0;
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
                return this.Feature.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("alignmentRef")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string AlignmentRef { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("stationAlignmentRef")]
        public string StationAlignmentRef { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("surfaceType")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public ZoneSurfaceType SurfaceType { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("surfaceRef")]
        public string SurfaceRef { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("surfaceRefs")]
        public System.Collections.Generic.List<string> SurfaceRefs {
            get {
                return this._surfaceRefs;
            }
            private set {
                this._surfaceRefs = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SurfaceRefsSpecified {
            get {
                return this.SurfaceRefs.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("cgPointRefs")]
        public System.Collections.Generic.List<string> CgPointRefs {
            get {
                return this._cgPointRefs;
            }
            private set {
                this._cgPointRefs = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CgPointRefsSpecified {
            get {
                return this.CgPointRefs.Count != 0;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public StateType StateValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StateValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public StateType? State {
            get {
                if ((this.StateValueSpecified == true)) {
                    return this.StateValue;
                }
                else {
                    return new StateType?();
                }
            }
            set {
                this.StateValue = value.GetValueOrDefault();
                this.StateValueSpecified = value.HasValue;
            }
        }
    }
    
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("HazardRating", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("HazardRating")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HazardRating {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Feature> _feature;
        
        public HazardRating() {
            this._feature = new System.Collections.Generic.List<Feature>();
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
                return this.Feature.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("staStart")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StaStartValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StaStartValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? StaStart {
            get {
                if ((this.StaStartValueSpecified == true)) {
                    return this.StaStartValue;
                }
                else {
                    return new double?();
                }
            }
            set {
                this.StaStartValue = value.GetValueOrDefault();
                this.StaStartValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("staEnd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StaEndValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StaEndValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? StaEnd {
            get {
                if ((this.StaEndValueSpecified == true)) {
                    return this.StaEndValue;
                }
                else {
                    return new double?();
                }
            }
            set {
                this.StaEndValue = value.GetValueOrDefault();
                this.StaEndValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("rating")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public int RatingValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool RatingValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int? Rating {
            get {
                if ((this.RatingValueSpecified == true)) {
                    return this.RatingValue;
                }
                else {
                    return new int?();
                }
            }
            set {
                this.RatingValue = value.GetValueOrDefault();
                this.RatingValueSpecified = value.HasValue;
            }
        }
    }
    
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("HeadOfPower", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("HeadOfPower")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HeadOfPower {
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Name { get; set; }
    }
}
