namespace LandXML1_2 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DecisionSightDistance", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("DecisionSightDistance")]
    public class DecisionSightDistance {
        
        private System.Collections.Generic.List<Feature> _feature;
        
        public DecisionSightDistance() {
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("station")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double StationValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StationValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? Station {
            get {
                if (this.StationValueSpecified) {
                    return StationValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                StationValue = value.GetValueOrDefault();
                StationValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("maneuver")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public ManeuverType ManeuverValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ManeuverValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ManeuverType? Maneuver {
            get {
                if (this.ManeuverValueSpecified) {
                    return ManeuverValue;
                }
                else {
                    return default(ManeuverType?);
                }
            }
            set {
                ManeuverValue = value.GetValueOrDefault();
                ManeuverValueSpecified = value.HasValue;
            }
        }
    }
}
