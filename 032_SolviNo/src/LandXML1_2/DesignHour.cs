namespace LandXML1_2 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DesignHour", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("DesignHour")]
    public class DesignHour {
        
        private System.Collections.Generic.List<Feature> _feature;
        
        public DesignHour() {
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("staStart")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StaStartValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StaStartValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? StaStart {
            get {
                if (this.StaStartValueSpecified) {
                    return StaStartValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                StaStartValue = value.GetValueOrDefault();
                StaStartValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("staEnd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StaEndValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StaEndValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? StaEnd {
            get {
                if (this.StaEndValueSpecified) {
                    return StaEndValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                StaEndValue = value.GetValueOrDefault();
                StaEndValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("volume")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double VolumeValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool VolumeValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? Volume {
            get {
                if (this.VolumeValueSpecified) {
                    return VolumeValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                VolumeValue = value.GetValueOrDefault();
                VolumeValueSpecified = value.HasValue;
            }
        }
    }
}
