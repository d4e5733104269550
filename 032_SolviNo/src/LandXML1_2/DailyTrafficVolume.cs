namespace LandXML1_2 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DailyTrafficVolume", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("DailyTrafficVolume")]
    public class DailyTrafficVolume {
        
        private System.Collections.Generic.List<Feature> _feature;
        
        public DailyTrafficVolume() {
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("ADT")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double AdtValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool AdtValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? Adt {
            get {
                if (this.AdtValueSpecified) {
                    return AdtValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                AdtValue = value.GetValueOrDefault();
                AdtValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("year", DataType="date")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime YearValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool YearValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime? Year {
            get {
                if (this.YearValueSpecified) {
                    return YearValue;
                }
                else {
                    return default(System.DateTime?);
                }
            }
            set {
                YearValue = value.GetValueOrDefault();
                YearValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("escFactor")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double EscFactorValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool EscFactorValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? EscFactor {
            get {
                if (this.EscFactorValueSpecified) {
                    return EscFactorValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                EscFactorValue = value.GetValueOrDefault();
                EscFactorValueSpecified = value.HasValue;
            }
        }
    }
}
