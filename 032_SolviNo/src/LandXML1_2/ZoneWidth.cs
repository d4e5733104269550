namespace LandXML1_2 {
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ZoneWidth", AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("ZoneWidth")]
    public class ZoneWidth {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Feature> _feature;
        
        public ZoneWidth() {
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
        [System.Xml.Serialization.XmlAttributeAttribute("startWidth")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public double StartWidth { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("endWidth")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double EndWidthValue { get; set; }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndWidthValueSpecified { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? EndWidth {
            get {
                if ((this.EndWidthValueSpecified == true)) {
                    return this.EndWidthValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.EndWidthValue = value.GetValueOrDefault();
                this.EndWidthValueSpecified = value.HasValue;
            }
        }
    }
}
