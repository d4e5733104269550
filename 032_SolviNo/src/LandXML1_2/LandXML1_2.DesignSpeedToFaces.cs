namespace LandXML1_2 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DesignSpeed", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("DesignSpeed")]
    public class DesignSpeed {
        
        private System.Collections.Generic.List<Feature> featureField;
        
        private double staStartField;
        
        private bool staStartFieldSpecified;
        
        private double staEndField;
        
        private bool staEndFieldSpecified;
        
        private double speedField;
        
        private bool speedFieldSpecified;

        public DesignSpeed() {
            this.featureField = new System.Collections.Generic.List<Feature>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get {
                return this.featureField;
            }
            private set {
                this.featureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool FeatureSpecified {
            get {
                return this.Feature.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("staStart")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StaStartValue {
            get {
                return this.staStartField;
            }
            set {
                this.staStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StaStartValueSpecified {
            get {
                return this.staStartFieldSpecified;
            }
            set {
                this.staStartFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<double> StaStart {
            get {
                if (this.StaStartValueSpecified) {
                    return this.StaStartValue;
                }
                return null;
            }
            set {
                this.StaStartValue = value.GetValueOrDefault();
                this.StaStartValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("staEnd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StaEndValue {
            get {
                return this.staEndField;
            }
            set {
                this.staEndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StaEndValueSpecified {
            get {
                return this.staEndFieldSpecified;
            }
            set {
                this.staEndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<double> StaEnd {
            get {
                if (this.StaEndValueSpecified) {
                    return this.StaEndValue;
                }
                return null;
            }
            set {
                this.StaEndValue = value.GetValueOrDefault();
                this.StaEndValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("speed")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double SpeedValue {
            get {
                return this.speedField;
            }
            set {
                this.speedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool SpeedValueSpecified {
            get {
                return this.speedFieldSpecified;
            }
            set {
                this.speedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<double> Speed {
            get {
                if (this.SpeedValueSpecified) {
                    return this.SpeedValue;
                }
                return null;
            }
            set {
                this.SpeedValue = value.GetValueOrDefault();
                this.SpeedValueSpecified = value.HasValue;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DesignSpeed85th", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("DesignSpeed85th")]
    public class DesignSpeed85Th {
        
        private System.Collections.Generic.List<Feature> featureField;
        
        private double staStartField;
        
        private bool staStartFieldSpecified;
        
        private double staEndField;
        
        private bool staEndFieldSpecified;
        
        private SideofRoadType sideofRoadField;
        
        private bool sideofRoadFieldSpecified;
        
        private double speedField;
        
        private bool speedFieldSpecified;

        public DesignSpeed85Th() {
            this.featureField = new System.Collections.Generic.List<Feature>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get {
                return this.featureField;
            }
            private set {
                this.featureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool FeatureSpecified {
            get {
                return this.Feature.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("staStart")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StaStartValue {
            get {
                return this.staStartField;
            }
            set {
                this.staStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StaStartValueSpecified {
            get {
                return this.staStartFieldSpecified;
            }
            set {
                this.staStartFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<double> StaStart {
            get {
                if (this.StaStartValueSpecified) {
                    return this.StaStartValue;
                }
                return null;
            }
            set {
                this.StaStartValue = value.GetValueOrDefault();
                this.StaStartValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("staEnd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StaEndValue {
            get {
                return this.staEndField;
            }
            set {
                this.staEndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StaEndValueSpecified {
            get {
                return this.staEndFieldSpecified;
            }
            set {
                this.staEndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<double> StaEnd {
            get {
                if (this.StaEndValueSpecified) {
                    return this.StaEndValue;
                }
                return null;
            }
            set {
                this.StaEndValue = value.GetValueOrDefault();
                this.StaEndValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("sideofRoad")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public SideofRoadType SideofRoadValue {
            get {
                return this.sideofRoadField;
            }
            set {
                this.sideofRoadField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool SideofRoadValueSpecified {
            get {
                return this.sideofRoadFieldSpecified;
            }
            set {
                this.sideofRoadFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<SideofRoadType> SideofRoad {
            get {
                if (this.SideofRoadValueSpecified) {
                    return this.SideofRoadValue;
                }
                return null;
            }
            set {
                this.SideofRoadValue = value.GetValueOrDefault();
                this.SideofRoadValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("speed")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double SpeedValue {
            get {
                return this.speedField;
            }
            set {
                this.speedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool SpeedValueSpecified {
            get {
                return this.speedFieldSpecified;
            }
            set {
                this.speedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<double> Speed {
            get {
                if (this.SpeedValueSpecified) {
                    return this.SpeedValue;
                }
                return null;
            }
            set {
                this.SpeedValue = value.GetValueOrDefault();
                this.SpeedValueSpecified = value.HasValue;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Ditch", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Ditch")]
    public class Ditch {
        
        private System.Collections.Generic.List<Feature> featureField;
        
        private double staStartField;
        
        private double staEndField;
        
        private double bottomWidthField;
        
        private DitchBottomShape bottomShapeField;
        
        private bool bottomShapeFieldSpecified;

        public Ditch() {
            this.featureField = new System.Collections.Generic.List<Feature>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get {
                return this.featureField;
            }
            private set {
                this.featureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool FeatureSpecified {
            get {
                return this.Feature.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("staStart")]
        public double StaStart {
            get {
                return this.staStartField;
            }
            set {
                this.staStartField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("staEnd")]
        public double StaEnd {
            get {
                return this.staEndField;
            }
            set {
                this.staEndField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("bottomWidth")]
        public double BottomWidth {
            get {
                return this.bottomWidthField;
            }
            set {
                this.bottomWidthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("bottomShape")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public DitchBottomShape BottomShapeValue {
            get {
                return this.bottomShapeField;
            }
            set {
                this.bottomShapeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool BottomShapeValueSpecified {
            get {
                return this.bottomShapeFieldSpecified;
            }
            set {
                this.bottomShapeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<DitchBottomShape> BottomShape {
            get {
                if (this.BottomShapeValueSpecified) {
                    return this.BottomShapeValue;
                }
                return null;
            }
            set {
                this.BottomShapeValue = value.GetValueOrDefault();
                this.BottomShapeValueSpecified = value.HasValue;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("A reference to any external document file containing related information for the associated element.")]
    [System.Xml.Serialization.XmlTypeAttribute("DocFileRef", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("DocFileRef")]
    public class DocFileRef {
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name {
            get;
            set;
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("location")]
        public string Location {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("fileType")]
        public string FileType {
            get;
            set;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("fileFormat")]
        public string FileFormat {
            get;
            set;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DrivewayDensity", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("DrivewayDensity")]
    public class DrivewayDensity {
        
        private System.Collections.Generic.List<Feature> featureField;
        
        private double staStartField;
        
        private bool staStartFieldSpecified;
        
        private double staEndField;
        
        private bool staEndFieldSpecified;
        
        private int densityField;
        
        private bool densityFieldSpecified;

        public DrivewayDensity() {
            this.featureField = new System.Collections.Generic.List<Feature>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get {
                return this.featureField;
            }
            private set {
                this.featureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool FeatureSpecified {
            get {
                return this.Feature.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("staStart")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StaStartValue {
            get {
                return this.staStartField;
            }
            set {
                this.staStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StaStartValueSpecified {
            get {
                return this.staStartFieldSpecified;
            }
            set {
                this.staStartFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<double> StaStart {
            get {
                if (this.StaStartValueSpecified) {
                    return this.StaStartValue;
                }
                return null;
            }
            set {
                this.StaStartValue = value.GetValueOrDefault();
                this.StaStartValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("staEnd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StaEndValue {
            get {
                return this.staEndField;
            }
            set {
                this.staEndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StaEndValueSpecified {
            get {
                return this.staEndFieldSpecified;
            }
            set {
                this.staEndFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<double> StaEnd {
            get {
                if (this.StaEndValueSpecified) {
                    return this.StaEndValue;
                }
                return null;
            }
            set {
                this.StaEndValue = value.GetValueOrDefault();
                this.StaEndValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("density")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public int DensityValue {
            get {
                return this.densityField;
            }
            set {
                this.densityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DensityValueSpecified {
            get {
                return this.densityFieldSpecified;
            }
            set {
                this.densityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<int> Density {
            get {
                if (this.DensityValueSpecified) {
                    return this.DensityValue;
                }
                return null;
            }
            set {
                this.DensityValue = value.GetValueOrDefault();
                this.DensityValueSpecified = value.HasValue;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("EggPipe", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("EggPipe")]
    public class EggPipe {
        
        private System.Collections.Generic.List<Feature> featureField;
        
        private double heightField;
        
        private double spanField;
        
        private string descField;
        
        private double hazenWilliamsField;
        
        private bool hazenWilliamsFieldSpecified;
        
        private double manningsField;
        
        private bool manningsFieldSpecified;
        
        private string materialField;
        
        private double thicknessField;
        
        private bool thicknessFieldSpecified;

        public EggPipe() {
            this.featureField = new System.Collections.Generic.List<Feature>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get {
                return this.featureField;
            }
            private set {
                this.featureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool FeatureSpecified {
            get {
                return this.Feature.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("height")]
        public double Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("span")]
        public double Span {
            get {
                return this.spanField;
            }
            set {
                this.spanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc {
            get {
                return this.descField;
            }
            set {
                this.descField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("hazenWilliams")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double HazenWilliamsValue {
            get {
                return this.hazenWilliamsField;
            }
            set {
                this.hazenWilliamsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool HazenWilliamsValueSpecified {
            get {
                return this.hazenWilliamsFieldSpecified;
            }
            set {
                this.hazenWilliamsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<double> HazenWilliams {
            get {
                if (this.HazenWilliamsValueSpecified) {
                    return this.HazenWilliamsValue;
                }
                return null;
            }
            set {
                this.HazenWilliamsValue = value.GetValueOrDefault();
                this.HazenWilliamsValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("mannings")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double ManningsValue {
            get {
                return this.manningsField;
            }
            set {
                this.manningsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ManningsValueSpecified {
            get {
                return this.manningsFieldSpecified;
            }
            set {
                this.manningsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<double> Mannings {
            get {
                if (this.ManningsValueSpecified) {
                    return this.ManningsValue;
                }
                return null;
            }
            set {
                this.ManningsValue = value.GetValueOrDefault();
                this.ManningsValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("material")]
        public string Material {
            get {
                return this.materialField;
            }
            set {
                this.materialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("thickness")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double ThicknessValue {
            get {
                return this.thicknessField;
            }
            set {
                this.thicknessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ThicknessValueSpecified {
            get {
                return this.thicknessFieldSpecified;
            }
            set {
                this.thicknessFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<double> Thickness {
            get {
                if (this.ThicknessValueSpecified) {
                    return this.ThicknessValue;
                }
                return null;
            }
            set {
                this.ThicknessValue = value.GetValueOrDefault();
                this.ThicknessValueSpecified = value.HasValue;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ElliPipe", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("ElliPipe")]
    public class ElliPipe {
        
        private System.Collections.Generic.List<Feature> featureField;
        
        private double heightField;
        
        private double spanField;
        
        private string descField;
        
        private double hazenWilliamsField;
        
        private bool hazenWilliamsFieldSpecified;
        
        private double manningsField;
        
        private bool manningsFieldSpecified;
        
        private string materialField;
        
        private double thicknessField;
        
        private bool thicknessFieldSpecified;

        public ElliPipe() {
            this.featureField = new System.Collections.Generic.List<Feature>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get {
                return this.featureField;
            }
            private set {
                this.featureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool FeatureSpecified {
            get {
                return this.Feature.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("height")]
        public double Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("span")]
        public double Span {
            get {
                return this.spanField;
            }
            set {
                this.spanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc {
            get {
                return this.descField;
            }
            set {
                this.descField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("hazenWilliams")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double HazenWilliamsValue {
            get {
                return this.hazenWilliamsField;
            }
            set {
                this.hazenWilliamsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool HazenWilliamsValueSpecified {
            get {
                return this.hazenWilliamsFieldSpecified;
            }
            set {
                this.hazenWilliamsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<double> HazenWilliams {
            get {
                if (this.HazenWilliamsValueSpecified) {
                    return this.HazenWilliamsValue;
                }
                return null;
            }
            set {
                this.HazenWilliamsValue = value.GetValueOrDefault();
                this.HazenWilliamsValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("mannings")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double ManningsValue {
            get {
                return this.manningsField;
            }
            set {
                this.manningsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ManningsValueSpecified {
            get {
                return this.manningsFieldSpecified;
            }
            set {
                this.manningsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<double> Mannings {
            get {
                if (this.ManningsValueSpecified) {
                    return this.ManningsValue;
                }
                return null;
            }
            set {
                this.ManningsValue = value.GetValueOrDefault();
                this.ManningsValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("material")]
        public string Material {
            get {
                return this.materialField;
            }
            set {
                this.materialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("thickness")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double ThicknessValue {
            get {
                return this.thicknessField;
            }
            set {
                this.thicknessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ThicknessValueSpecified {
            get {
                return this.thicknessFieldSpecified;
            }
            set {
                this.thicknessFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<double> Thickness {
            get {
                if (this.ThicknessValueSpecified) {
                    return this.ThicknessValue;
                }
                return null;
            }
            set {
                this.ThicknessValue = value.GetValueOrDefault();
                this.ThicknessValueSpecified = value.HasValue;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Represents a 2D or 3D Ending Point Defined by either a coordinate text value (\"north east\" or \"north east elev\") or a CgPoint number reference \"pntRef\" attribute.")]
    [System.Xml.Serialization.XmlRootAttribute("End")]
    public class End : PointType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Equipment", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Equipment")]
    public class Equipment {
        
        private InstrumentDetails instrumentDetailsField;
        
        private LaserDetails laserDetailsField;
        
        private GpsReceiverDetails gpsReceiverDetailsField;
        
        private GpsAntennaDetails gpsAntennaDetailsField;
        
        private System.Collections.Generic.List<FieldNote> fieldNoteField;
        
        private System.Collections.Generic.List<Feature> featureField;

        public Equipment() {
            this.fieldNoteField = new System.Collections.Generic.List<FieldNote>();
            this.featureField = new System.Collections.Generic.List<Feature>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InstrumentDetails")]
        public InstrumentDetails InstrumentDetails {
            get {
                return this.instrumentDetailsField;
            }
            set {
                this.instrumentDetailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LaserDetails")]
        public LaserDetails LaserDetails {
            get {
                return this.laserDetailsField;
            }
            set {
                this.laserDetailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("GPSReceiverDetails")]
        public GpsReceiverDetails GpsReceiverDetails {
            get {
                return this.gpsReceiverDetailsField;
            }
            set {
                this.gpsReceiverDetailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("GPSAntennaDetails")]
        public GpsAntennaDetails GpsAntennaDetails {
            get {
                return this.gpsAntennaDetailsField;
            }
            set {
                this.gpsAntennaDetailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FieldNote")]
        public System.Collections.Generic.List<FieldNote> FieldNote {
            get {
                return this.fieldNoteField;
            }
            private set {
                this.fieldNoteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool FieldNoteSpecified {
            get {
                return this.FieldNote.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get {
                return this.featureField;
            }
            private set {
                this.featureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool FeatureSpecified {
            get {
                return this.Feature.Count != 0;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("An Exclusion is an area which has been reserved from a tenure for a specific purpose but may have no defined spatial extent for example 10ha for road. A single parcel could have more than one eclusion for different purposes.")]
    [System.Xml.Serialization.XmlTypeAttribute("Exclusions", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Exclusions")]
    public class Exclusions {
        
        private string exclusionTypeField;
        
        private double areaField;
        
        private string[] textField;
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("exclusionType")]
        public string ExclusionType {
            get {
                return this.exclusionTypeField;
            }
            set {
                this.exclusionTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlAttributeAttribute("area")]
        public double Area {
            get {
                return this.areaField;
            }
            set {
                this.areaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("The collection of faces that defined the surface. The faces are defined by either 3 (TIN) or 4 (grid) points, as indicated by the \"surfType\" attribute For the north/east/elev values, each point of the face references a \"P\"point element point in the SurfPnts collection.")]
    [System.Xml.Serialization.XmlTypeAttribute("Faces", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Faces")]
    public class Faces {
        
        private System.Collections.Generic.List<F> fField;
        
        private System.Collections.Generic.List<Feature> featureField;
        
        private string descField;
        
        private string nameField;
        
        private StateType stateField;
        
        private bool stateFieldSpecified;

        public Faces() {
            this.fField = new System.Collections.Generic.List<F>();
            this.featureField = new System.Collections.Generic.List<Feature>();
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("F")]
        public System.Collections.Generic.List<F> F {
            get {
                return this.fField;
            }
            private set {
                this.fField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get {
                return this.featureField;
            }
            private set {
                this.featureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool FeatureSpecified {
            get {
                return this.Feature.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc {
            get {
                return this.descField;
            }
            set {
                this.descField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public StateType StateValue {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StateValueSpecified {
            get {
                return this.stateFieldSpecified;
            }
            set {
                this.stateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Nullable<StateType> State {
            get {
                if (this.StateValueSpecified) {
                    return this.StateValue;
                }
                return null;
            }
            set {
                this.StateValue = value.GetValueOrDefault();
                this.StateValueSpecified = value.HasValue;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("A surface face. It contains a space delimited list of \"id\" references for 3 (TIN) or 4 (grid) surface \"P\" points. The 3 or 4 numbers represent the vertices on the face. Each number is a reference to the ID value of a surface point \"P\" for the face coordinates. Attribute \"i\" is optional, where a value of \"1\" indicating the face is part of the triangulation but is invisible. Attribute \"n\" is optional, space delimited face index values indicating the adjacent face index for each face edge, where a value of \"0\" (an invalid face index value) indicates the edge has NO neighboring face. The face index value is implied and defined from 1 to n number of F elements in a a single Faces collection. Example: <!-- <Faces> <F>5 10 20</F> Implied face index = 1 <F>5 10 20</F> Implied face index = 2 <F>5 10 20</F> Implied face index = 3 <F n=\"2 0 3\" i=\"1\">10 20 30</F> Implied face index = 4 ... </Faces> --> Where 2 is the neighboring face index for the edge 10 to 20, 0 means no neighbor between 20 and 30 and 3 is the neighbor index for 30 to 10. Attribute “b” is used to indicate the edges of the face that coincide with breakline data. b=an integer bitmask sum of the sides of the face that had breaklines in the original data. This gives a valid integer range of 0 to 7 for each TIN face: 1 = side 1 2 = side 2 4 = side 3 For example b=\"5\" has breakline data on TIN face sides 1 and 3.")]
    [System.Xml.Serialization.XmlTypeAttribute("F")]
    [System.Xml.Serialization.XmlRootAttribute("F")]
    public class F {
        
        private string valueField;
        
        private string _iField;
        
        private System.Collections.Generic.List<string> _nField;
        
        private string bField;
        
        public F() {
            this._nField = new System.Collections.Generic.List<string>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("i")]
        public string I {
            get {
                return this._iField;
            }
            set {
                this._iField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("n")]
        public System.Collections.Generic.List<string> N {
            get {
                return this._nField;
            }
            private set {
                this._nField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool NSpecified {
            get {
                return this.N.Count != 0;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("b")]
        public string B {
            get {
                return this.bField;
            }
            set {
                this.bField = value;
            }
        }
    }
}
