namespace LandXML1_2 {
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ZoneMaterial", AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("ZoneMaterial")]
    public class ZoneMaterial {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<Feature> _feature;
        
        public ZoneMaterial() {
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
        [System.Xml.Serialization.XmlAttributeAttribute("material")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public ZoneMaterialType Material { get; set; }
    }
}
