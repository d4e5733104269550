namespace LandXML1_2 {
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CrossSect", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("CrossSect")]
    public partial class CrossSect {
        
        [System.Xml.Serialization.XmlElementAttribute("CrossSectSurf")]
        public System.Collections.Generic.List<CrossSectSurf> CrossSectSurf {
            get {
                return this._crossSectSurf;
            }
            private set {
                this._crossSectSurf = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool CrossSectSurfSpecified {
            get {
                return (this.CrossSectSurf.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("DesignCrossSectSurf")]
        public System.Collections.Generic.List<DesignCrossSectSurf> DesignCrossSectSurf {
            get {
                return this._designCrossSectSurf;
            }
            private set {
                this._designCrossSectSurf = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool DesignCrossSectSurfSpecified {
            get {
                return (this.DesignCrossSectSurf.Count != 0);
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

        [System.Xml.Serialization.XmlIgnore]
        public bool FeatureSpecified {
            get {
                return (this.Feature.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("sta")]
        [Required(AllowEmptyStrings=true)]
        public double Sta {
            get;
            set;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("angleSkew")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double AngleSkewValue {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool AngleSkewValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public double? AngleSkew {
            get {
                if ((this.AngleSkewValueSpecified == true)) {
                    return this.AngleSkewValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                this.AngleSkewValue = value.GetValueOrDefault();
                this.AngleSkewValueSpecified = value.HasValue;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("areaCut")]
        public double AreaCutValue {
            get;
            set;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AreaCutValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public double? AreaCut {
            get {
                if ((this.AreaCutValueSpecified == true)) {
                    return this.AreaCutValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                this.AreaCutValue = value.GetValueOrDefault();
                this.AreaCutValueSpecified = value.HasValue;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("areaFill")]
        public double AreaFillValue {
            get;
            set;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AreaFillValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public double? AreaFill {
            get {
                if ((this.AreaFillValueSpecified == true)) {
                    return this.AreaFillValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                this.AreaFillValue = value.GetValueOrDefault();
                this.AreaFillValueSpecified = value.HasValue;
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("centroidCut")]
        public double CentroidCutValue {
            get;
            set;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CentroidCutValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public double? CentroidCut {
            get {
                if ((this.CentroidCutValueSpecified == true)) {
                    return this.CentroidCutValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                this.CentroidCutValue = value.GetValueOrDefault();
                this.CentroidCutValueSpecified = value.HasValue;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("centroidFill")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double CentroidFillValue {
            get;
            set;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CentroidFillValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public double? CentroidFill {
            get {
                if ((this.CentroidFillValueSpecified == true)) {
                    return this.CentroidFillValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                this.CentroidFillValue = value.GetValueOrDefault();
                this.CentroidFillValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("sectType")]
        public string SectType {
            get;
            set;
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("volumeCut")]
        public double VolumeCutValue {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool VolumeCutValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public double? VolumeCut {
            get {
                if ((this.VolumeCutValueSpecified == true)) {
                    return this.VolumeCutValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                this.VolumeCutValue = value.GetValueOrDefault();
                this.VolumeCutValueSpecified = value.HasValue;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("volumeFill")]
        public double VolumeFillValue {
            get;
            set;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VolumeFillValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public double? VolumeFill {
            get {
                if ((this.VolumeFillValueSpecified == true)) {
                    return this.VolumeFillValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                this.VolumeFillValue = value.GetValueOrDefault();
                this.VolumeFillValueSpecified = value.HasValue;
            }
        }
        
        public CrossSect() {
            this._crossSectSurf = new System.Collections.Generic.List<CrossSectSurf>();
            this._designCrossSectSurf = new System.Collections.Generic.List<DesignCrossSectSurf>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }

        [System.Xml.Serialization.XmlIgnore]
        private System.Collections.Generic.List<CrossSectSurf> _crossSectSurf;

        [System.Xml.Serialization.XmlIgnore]
        private System.Collections.Generic.List<DesignCrossSectSurf> _designCrossSectSurf;

        [System.Xml.Serialization.XmlIgnore]
        private System.Collections.Generic.List<Feature> _feature;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CrossSectPnt")]
    [System.Xml.Serialization.XmlRootAttribute("CrossSectPnt")]
    public partial class CrossSectPnt : PointType {
        
        [System.Xml.Serialization.XmlIgnore]
        private DataFormatType _dataFormat;

        [System.ComponentModel.DefaultValueAttribute(DataFormatType.OffsetElevation)]
        [System.Xml.Serialization.XmlAttributeAttribute("dataFormat")]
        public DataFormatType DataFormat {
            get {
                return this._dataFormat;
            }
            set {
                this._dataFormat = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("alignRef")]
        public string AlignRef {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("alignRefStation")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double AlignRefStationValue {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool AlignRefStationValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public double? AlignRefStation {
            get {
                if ((this.AlignRefStationValueSpecified == true)) {
                    return this.AlignRefStationValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                this.AlignRefStationValue = value.GetValueOrDefault();
                this.AlignRefStationValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("planFeatureRef")]
        public string PlanFeatureRef {
            get;
            set;
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("planFeatureRefStation")]
        public double PlanFeatureRefStationValue {
            get;
            set;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PlanFeatureRefStationValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public double? PlanFeatureRefStation {
            get {
                if ((this.PlanFeatureRefStationValueSpecified == true)) {
                    return this.PlanFeatureRefStationValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                this.PlanFeatureRefStationValue = value.GetValueOrDefault();
                this.PlanFeatureRefStationValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("parcelRef")]
        public string ParcelRef {
            get;
            set;
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("parcelRefStation")]
        public double ParcelRefStationValue {
            get;
            set;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ParcelRefStationValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public double? ParcelRefStation {
            get {
                if ((this.ParcelRefStationValueSpecified == true)) {
                    return this.ParcelRefStationValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                this.ParcelRefStationValue = value.GetValueOrDefault();
                this.ParcelRefStationValueSpecified = value.HasValue;
            }
        }
        
        public CrossSectPnt() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CrossSects", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("CrossSects")]
    public partial class CrossSects {
        
        [System.Xml.Serialization.XmlElementAttribute("CrossSect")]
        [Required(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<CrossSect> CrossSect {
            get {
                return this._crossSect;
            }
            private set {
                this._crossSect = value;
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

        [System.Xml.Serialization.XmlIgnore]
        public bool FeatureSpecified {
            get {
                return (this.Feature.Count != 0);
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
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        public StateType StateValue {
            get;
            set;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StateValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public StateType? State {
            get {
                if ((this.StateValueSpecified == true)) {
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
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("calcMethod")]
        public XsVolCalcMethodType CalcMethodValue {
            get;
            set;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CalcMethodValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public XsVolCalcMethodType? CalcMethod {
            get {
                if ((this.CalcMethodValueSpecified == true)) {
                    return this.CalcMethodValue;
                }
                else {
                    return default(XsVolCalcMethodType?);
                }
            }
            set {
                this.CalcMethodValue = value.GetValueOrDefault();
                this.CalcMethodValueSpecified = value.HasValue;
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("curveCorrection")]
        public bool CurveCorrectionValue {
            get;
            set;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CurveCorrectionValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool? CurveCorrection {
            get {
                if ((this.CurveCorrectionValueSpecified == true)) {
                    return this.CurveCorrectionValue;
                }
                else {
                    return default(bool?);
                }
            }
            set {
                this.CurveCorrectionValue = value.GetValueOrDefault();
                this.CurveCorrectionValueSpecified = value.HasValue;
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("swellFactor")]
        public double SwellFactorValue {
            get;
            set;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SwellFactorValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public double? SwellFactor {
            get {
                if ((this.SwellFactorValueSpecified == true)) {
                    return this.SwellFactorValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                this.SwellFactorValue = value.GetValueOrDefault();
                this.SwellFactorValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("shrinkFactor")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double ShrinkFactorValue {
            get;
            set;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShrinkFactorValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public double? ShrinkFactor {
            get {
                if ((this.ShrinkFactorValueSpecified == true)) {
                    return this.ShrinkFactorValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                this.ShrinkFactorValue = value.GetValueOrDefault();
                this.ShrinkFactorValueSpecified = value.HasValue;
            }
        }
        
        public CrossSects() {
            this._crossSect = new System.Collections.Generic.List<CrossSect>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }

        [System.Xml.Serialization.XmlIgnore]
        private System.Collections.Generic.List<CrossSect> _crossSect;

        [System.Xml.Serialization.XmlIgnore]
        private System.Collections.Generic.List<Feature> _feature;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CrossSectSurf", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("CrossSectSurf")]
    [System.ComponentModel.DescriptionAttribute("Defined as a space delimited PntList2D of offset-distance/offset-" +
        "elevations from the centerline, also known as the profile grade line. Typically " +
        "represent existing ground surfaces. Example: \"-60.00 1.52 -36.26 0.89 12.41 2.01" +
        " 60.00 1.83\" Note: Gaps in the surface are handled by having 2 or more PntList2D" +
        " elements.")]
    public partial class CrossSectSurf {
        
        [System.Xml.Serialization.XmlElementAttribute("PntList2D")]
        [Required(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<string> PntList2D {
            get {
                return this._pntList2D;
            }
            private set {
                this._pntList2D = value;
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

        [System.Xml.Serialization.XmlIgnore]
        public bool FeatureSpecified {
            get {
                return (this.Feature.Count != 0);
            }
        }
        
        [Required(AllowEmptyStrings=true)]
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
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        public StateType StateValue {
            get;
            set;
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StateValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public StateType? State {
            get {
                if ((this.StateValueSpecified == true)) {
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
        
        public CrossSectSurf() {
            this._pntList2D = new System.Collections.Generic.List<string>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }

        [System.Xml.Serialization.XmlIgnore]
        private System.Collections.Generic.List<string> _pntList2D;

        [System.Xml.Serialization.XmlIgnore]
        private System.Collections.Generic.List<Feature> _feature;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Curb", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Curb")]
    public partial class Curb {
        
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get {
                return this._feature;
            }
            private set {
                this._feature = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool FeatureSpecified {
            get {
                return (this.Feature.Count != 0);
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("staStart")]
        public double StaStartValue {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool StaStartValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public double? StaStart {
            get {
                if ((this.StaStartValueSpecified == true)) {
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
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("staEnd")]
        public double StaEndValue {
            get;
            set;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StaEndValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public double? StaEnd {
            get {
                if ((this.StaEndValueSpecified == true)) {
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
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("sideofRoad")]
        public SideofRoadType SideofRoadValue {
            get;
            set;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SideofRoadValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public SideofRoadType? SideofRoad {
            get {
                if ((this.SideofRoadValueSpecified == true)) {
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
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public CurbType TypeValue {
            get;
            set;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeValueSpecified {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public CurbType? Type {
            get {
                if ((this.TypeValueSpecified == true)) {
                    return this.TypeValue;
                }
                else {
                    return default(CurbType?);
                }
            }
            set {
                this.TypeValue = value.GetValueOrDefault();
                this.TypeValueSpecified = value.HasValue;
            }
        }
        
        public Curb() {
            this._feature = new System.Collections.Generic.List<Feature>();
        }

        [System.Xml.Serialization.XmlIgnore]
        private System.Collections.Generic.List<Feature> _feature;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Curve1", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Curve1")]
    [System.ComponentModel.DescriptionAttribute("First Curve Definition")]
    public partial class Curve1 {
        
        [System.Xml.Serialization.XmlElementAttribute("Curve")]
        [Required(AllowEmptyStrings=true)]
        public Curve Curve {
            get;
            set;
        }
        
        public Curve1() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Curve2", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Curve2")]
    [System.ComponentModel.DescriptionAttribute("Second Curve Definition")]
    public partial class Curve2 {
        
        [System.Xml.Serialization.XmlElementAttribute("Curve")]
        [Required(AllowEmptyStrings=true)]
        public Curve Curve {
            get;
            set;
        }
        
        public Curve2() {
        }
    }
}
