namespace LandXML1_2 {
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("RoadName")]
    public class RoadName {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<string> _pclRef;

        public RoadName() {
            this._pclRef = new System.Collections.Generic.List<string>();
        }

        [System.Xml.Serialization.XmlAttributeAttribute("roadNameType")]
        public string RoadNameType {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("roadName")]
        public string RoadNameProperty {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("roadNameSuffix")]
        public string RoadNameSuffix {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("roadType")]
        public string RoadType {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("pclRef")]
        public System.Collections.Generic.List<string> PclRef {
            get {
                return this._pclRef;
            }
            private set {
                this._pclRef = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PclRefSpecified {
            get {
                return (this.PclRef.Count != 0);
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Roadside")]
    public class Roadside {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<ObstructionOffset> _obstructionOffset;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<BikeFacilities> _bikeFacilities;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<RoadSign> _roadSign;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<DrivewayDensity> _drivewayDensity;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<HazardRating> _hazardRating;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Ditch> _ditch;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Feature> _feature;

        public Roadside() {
            this._obstructionOffset = new System.Collections.Generic.List<ObstructionOffset>();
            this._bikeFacilities = new System.Collections.Generic.List<BikeFacilities>();
            this._roadSign = new System.Collections.Generic.List<RoadSign>();
            this._drivewayDensity = new System.Collections.Generic.List<DrivewayDensity>();
            this._hazardRating = new System.Collections.Generic.List<HazardRating>();
            this._ditch = new System.Collections.Generic.List<Ditch>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }

        [System.Xml.Serialization.XmlElementAttribute("ObstructionOffset")]
        public System.Collections.Generic.List<ObstructionOffset> ObstructionOffset {
            get {
                return this._obstructionOffset;
            }
            private set {
                this._obstructionOffset = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObstructionOffsetSpecified {
            get {
                return (this.ObstructionOffset.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("BikeFacilities")]
        public System.Collections.Generic.List<BikeFacilities> BikeFacilities {
            get {
                return this._bikeFacilities;
            }
            private set {
                this._bikeFacilities = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BikeFacilitiesSpecified {
            get {
                return (this.BikeFacilities.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("RoadSign")]
        public System.Collections.Generic.List<RoadSign> RoadSign {
            get {
                return this._roadSign;
            }
            private set {
                this._roadSign = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoadSignSpecified {
            get {
                return (this.RoadSign.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("DrivewayDensity")]
        public System.Collections.Generic.List<DrivewayDensity> DrivewayDensity {
            get {
                return this._drivewayDensity;
            }
            private set {
                this._drivewayDensity = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DrivewayDensitySpecified {
            get {
                return (this.DrivewayDensity.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("HazardRating")]
        public System.Collections.Generic.List<HazardRating> HazardRating {
            get {
                return this._hazardRating;
            }
            private set {
                this._hazardRating = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HazardRatingSpecified {
            get {
                return (this.HazardRating.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Ditch")]
        public System.Collections.Generic.List<Ditch> Ditch {
            get {
                return this._ditch;
            }
            private set {
                this._ditch = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DitchSpecified {
            get {
                return (this.Ditch.Count != 0);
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
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("RoadSign")]
    public class RoadSign {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Feature> _feature;

        public RoadSign() {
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
                return (this.Feature.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("MUTCDCode")]
        public string MutcdCode {
            get;
            set;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("station")]
        public double StationValue {
            get;
            set;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StationValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? Station {
            get {
                if (this.StationValueSpecified) {
                    return this.StationValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                this.StationValue = value.GetValueOrDefault();
                this.StationValueSpecified = value.HasValue;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("offset")]
        public double OffsetValue {
            get;
            set;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OffsetValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? Offset {
            get {
                if (this.OffsetValueSpecified) {
                    return this.OffsetValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                this.OffsetValue = value.GetValueOrDefault();
                this.OffsetValueSpecified = value.HasValue;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("sideofRoad")]
        public SideofRoadType SideofRoadValue {
            get;
            set;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SideofRoadValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SideofRoadType? SideofRoad {
            get {
                if (this.SideofRoadValueSpecified) {
                    return this.SideofRoadValue;
                }
                else {
                    return default(SideofRoadType?);
                }
            }
            set {
                this.SideofRoadValue = value.GetValueOrDefault();
                this.SideofRoadValueSpecified = value.HasValue;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public RoadSignType TypeValue {
            get;
            set;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RoadSignType? Type {
            get {
                if (this.TypeValueSpecified) {
                    return this.TypeValue;
                }
                else {
                    return default(RoadSignType?);
                }
            }
            set {
                this.TypeValue = value.GetValueOrDefault();
                this.TypeValueSpecified = value.HasValue;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("mountHeight")]
        public double MountHeightValue {
            get;
            set;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MountHeightValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? MountHeight {
            get {
                if (this.MountHeightValueSpecified) {
                    return this.MountHeightValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                this.MountHeightValue = value.GetValueOrDefault();
                this.MountHeightValueSpecified = value.HasValue;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("width")]
        public double WidthValue {
            get;
            set;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WidthValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? Width {
            get {
                if (this.WidthValueSpecified) {
                    return this.WidthValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                this.WidthValue = value.GetValueOrDefault();
                this.WidthValueSpecified = value.HasValue;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("height")]
        public double HeightValue {
            get;
            set;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HeightValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? Height {
            get {
                if (this.HeightValueSpecified) {
                    return this.HeightValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                this.HeightValue = value.GetValueOrDefault();
                this.HeightValueSpecified = value.HasValue;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Roadway")]
    public class Roadway {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Classification> _classification;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Lanes> _lanes;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Roadside> _roadside;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Speeds> _speeds;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<NoPassingZone> _noPassingZone;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<TrafficVolume> _trafficVolume;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<CrashData> _crashData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<DecisionSightDistance> _decisionSightDistance;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<BridgeElement> _bridgeElement;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<PlanFeature> _planFeature;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Feature> _feature;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<string> _alignmentRefs;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<string> _surfaceRefs;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<string> _gradeModelRefs;

        public Roadway() {
            this._classification = new System.Collections.Generic.List<Classification>();
            this._lanes = new System.Collections.Generic.List<Lanes>();
            this._roadside = new System.Collections.Generic.List<Roadside>();
            this._speeds = new System.Collections.Generic.List<Speeds>();
            this._noPassingZone = new System.Collections.Generic.List<NoPassingZone>();
            this._trafficVolume = new System.Collections.Generic.List<TrafficVolume>();
            this._crashData = new System.Collections.Generic.List<CrashData>();
            this._decisionSightDistance = new System.Collections.Generic.List<DecisionSightDistance>();
            this._bridgeElement = new System.Collections.Generic.List<BridgeElement>();
            this._planFeature = new System.Collections.Generic.List<PlanFeature>();
            this._feature = new System.Collections.Generic.List<Feature>();
            this._alignmentRefs = new System.Collections.Generic.List<string>();
            this._surfaceRefs = new System.Collections.Generic.List<string>();
            this._gradeModelRefs = new System.Collections.Generic.List<string>();
        }

        [System.Xml.Serialization.XmlElementAttribute("Classification")]
        public System.Collections.Generic.List<Classification> Classification {
            get {
                return this._classification;
            }
            private set {
                this._classification = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClassificationSpecified {
            get {
                return (this.Classification.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Lanes")]
        public System.Collections.Generic.List<Lanes> Lanes {
            get {
                return this._lanes;
            }
            private set {
                this._lanes = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LanesSpecified {
            get {
                return (this.Lanes.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Roadside")]
        public System.Collections.Generic.List<Roadside> Roadside {
            get {
                return this._roadside;
            }
            private set {
                this._roadside = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoadsideSpecified {
            get {
                return (this.Roadside.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Speeds")]
        public System.Collections.Generic.List<Speeds> Speeds {
            get {
                return this._speeds;
            }
            private set {
                this._speeds = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpeedsSpecified {
            get {
                return (this.Speeds.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("NoPassingZone")]
        public System.Collections.Generic.List<NoPassingZone> NoPassingZone {
            get {
                return this._noPassingZone;
            }
            private set {
                this._noPassingZone = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NoPassingZoneSpecified {
            get {
                return (this.NoPassingZone.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TrafficVolume")]
        public System.Collections.Generic.List<TrafficVolume> TrafficVolume {
            get {
                return this._trafficVolume;
            }
            private set {
                this._trafficVolume = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TrafficVolumeSpecified {
            get {
                return (this.TrafficVolume.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CrashData")]
        public System.Collections.Generic.List<CrashData> CrashData {
            get {
                return this._crashData;
            }
            private set {
                this._crashData = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CrashDataSpecified {
            get {
                return (this.CrashData.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("DecisionSightDistance")]
        public System.Collections.Generic.List<DecisionSightDistance> DecisionSightDistance {
            get {
                return this._decisionSightDistance;
            }
            private set {
                this._decisionSightDistance = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DecisionSightDistanceSpecified {
            get {
                return (this.DecisionSightDistance.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("BridgeElement")]
        public System.Collections.Generic.List<BridgeElement> BridgeElement {
            get {
                return this._bridgeElement;
            }
            private set {
                this._bridgeElement = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BridgeElementSpecified {
            get {
                return (this.BridgeElement.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PlanFeature")]
        public System.Collections.Generic.List<PlanFeature> PlanFeature {
            get {
                return this._planFeature;
            }
            private set {
                this._planFeature = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PlanFeatureSpecified {
            get {
                return (this.PlanFeature.Count != 0);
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

        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("alignmentRefs")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Collections.Generic.List<string> AlignmentRefs {
            get {
                return this._alignmentRefs;
            }
            private set {
                this._alignmentRefs = value;
            }
        }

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
                return (this.SurfaceRefs.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("gradeModelRefs")]
        public System.Collections.Generic.List<string> GradeModelRefs {
            get {
                return this._gradeModelRefs;
            }
            private set {
                this._gradeModelRefs = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GradeModelRefsSpecified {
            get {
                return (this.GradeModelRefs.Count != 0);
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("staStart")]
        public double StaStartValue {
            get;
            set;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StaStartValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? StaStart {
            get {
                if (this.StaStartValueSpecified) {
                    return this.StaStartValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                this.StaStartValue = value.GetValueOrDefault();
                this.StaStartValueSpecified = value.HasValue;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("staEnd")]
        public double StaEndValue {
            get;
            set;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StaEndValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? StaEnd {
            get {
                if (this.StaEndValueSpecified) {
                    return this.StaEndValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                this.StaEndValue = value.GetValueOrDefault();
                this.StaEndValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc {
            get;
            set;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("roadTerrain")]
        public RoadTerrainType RoadTerrainValue {
            get;
            set;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoadTerrainValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RoadTerrainType? RoadTerrain {
            get {
                if (this.RoadTerrainValueSpecified) {
                    return this.RoadTerrainValue;
                }
                else {
                    return default(RoadTerrainType?);
                }
            }
            set {
                this.RoadTerrainValue = value.GetValueOrDefault();
                this.RoadTerrainValueSpecified = value.HasValue;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        public StateType StateValue {
            get;
            set;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StateValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public StateType? State {
            get {
                if (this.StateValueSpecified) {
                    return this.StateValue;
                }
                else {
                    return default(StateType?);
                }
            }
            set {
                this.StateValue = value.GetValueOrDefault();
                this.StateValueSpecified = value.HasValue;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Roadways")]
    public class Roadways {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Roadway> _roadway;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Intersections> _intersections;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Feature> _feature;

        public Roadways() {
            this._roadway = new System.Collections.Generic.List<Roadway>();
            this._intersections = new System.Collections.Generic.List<Intersections>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }

        [System.Xml.Serialization.XmlElementAttribute("Roadway")]
        public System.Collections.Generic.List<Roadway> Roadway {
            get {
                return this._roadway;
            }
            private set {
                this._roadway = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoadwaySpecified {
            get {
                return (this.Roadway.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Intersections")]
        public System.Collections.Generic.List<Intersections> Intersections {
            get {
                return this._intersections;
            }
            private set {
                this._intersections = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntersectionsSpecified {
            get {
                return (this.Intersections.Count != 0);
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

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        public StateType StateValue {
            get;
            set;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StateValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public StateType? State {
            get {
                if (this.StateValueSpecified) {
                    return this.StateValue;
                }
                else {
                    return default(StateType?);
                }
            }
            set {
                this.StateValue = value.GetValueOrDefault();
                this.StateValueSpecified = value.HasValue;
            }
        }
    }

    /// <summary>
    /// The collection of data that was used to create the surface.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("SourceData")]
    [System.ComponentModel.Description("The collection of data that was used to create the surface.")]
    public class SourceData {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Chain> _chain;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<PointFiles> _pointFiles;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Boundaries> _boundaries;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Breaklines> _breaklines;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Contours> _contours;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<DataPoints> _dataPoints;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Feature> _feature;

        public SourceData() {
            this._chain = new System.Collections.Generic.List<Chain>();
            this._pointFiles = new System.Collections.Generic.List<PointFiles>();
            this._boundaries = new System.Collections.Generic.List<Boundaries>();
            this._breaklines = new System.Collections.Generic.List<Breaklines>();
            this._contours = new System.Collections.Generic.List<Contours>();
            this._dataPoints = new System.Collections.Generic.List<DataPoints>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }

        [System.Xml.Serialization.XmlElementAttribute("Chain")]
        public System.Collections.Generic.List<Chain> Chain {
            get {
                return this._chain;
            }
            private set {
                this._chain = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChainSpecified {
            get {
                return (this.Chain.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PointFiles")]
        public System.Collections.Generic.List<PointFiles> PointFiles {
            get {
                return this._pointFiles;
            }
            private set {
                this._pointFiles = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PointFilesSpecified {
            get {
                return (this.PointFiles.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Boundaries")]
        public System.Collections.Generic.List<Boundaries> Boundaries {
            get {
                return this._boundaries;
            }
            private set {
                this._boundaries = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BoundariesSpecified {
            get {
                return (this.Boundaries.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Breaklines")]
        public System.Collections.Generic.List<Breaklines> Breaklines {
            get {
                return this._breaklines;
            }
            private set {
                this._breaklines = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BreaklinesSpecified {
            get {
                return (this.Breaklines.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Contours")]
        public System.Collections.Generic.List<Contours> Contours {
            get {
                return this._contours;
            }
            private set {
                this._contours = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContoursSpecified {
            get {
                return (this.Contours.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("DataPoints")]
        public System.Collections.Generic.List<DataPoints> DataPoints {
            get {
                return this._dataPoints;
            }
            private set {
                this._dataPoints = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataPointsSpecified {
            get {
                return (this.DataPoints.Count != 0);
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
    }
}
