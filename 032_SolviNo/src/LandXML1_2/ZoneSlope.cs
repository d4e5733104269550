namespace LandXML1_2 {
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ZoneSlope", AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("ZoneSlope")]
    public class ZoneSlope {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Feature> _feature;
        
        public ZoneSlope() {
            this._feature = new System.Collections.Generic.List<Feature>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public System.Collections.Generic.List<Feature> Feature {
            get {
                return this._feature;
            }
            private set {
                this._feature = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FeatureSpecified {
            get {
                return (this.Feature.Count != 0);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("staStart")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public double StaStart { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("staEnd")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public double StaEnd { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("startVertValue")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StartVertValueValue { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartVertValueValueSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? StartVertValue {
            get {
                if ((this.StartVertValueValueSpecified == true)) {
                    return this.StartVertValueValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.StartVertValueValue = value.GetValueOrDefault();
                this.StartVertValueValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("startVertType")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public ZoneVertType StartVertTypeValue { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartVertTypeValueSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ZoneVertType? StartVertType {
            get {
                if ((this.StartVertTypeValueSpecified == true)) {
                    return this.StartVertTypeValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.StartVertTypeValue = value.GetValueOrDefault();
                this.StartVertTypeValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("endVertValue")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public double EndVertValue { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("endVertType")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public ZoneVertType EndVertType { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("parabolicStartStation")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double ParabolicStartStationValue { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ParabolicStartStationValueSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? ParabolicStartStation {
            get {
                if ((this.ParabolicStartStationValueSpecified == true)) {
                    return this.ParabolicStartStationValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.ParabolicStartStationValue = value.GetValueOrDefault();
                this.ParabolicStartStationValueSpecified = value.HasValue;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("parabolicEndStation")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double ParabolicEndStationValue { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ParabolicEndStationValueSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? ParabolicEndStation {
            get {
                if ((this.ParabolicEndStationValueSpecified == true)) {
                    return this.ParabolicEndStationValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.ParabolicEndStationValue = value.GetValueOrDefault();
                this.ParabolicEndStationValueSpecified = value.HasValue;
            }
        }
    }
}
