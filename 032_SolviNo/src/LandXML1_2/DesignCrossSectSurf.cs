namespace LandXML1_2 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DesignCrossSectSurf", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("DesignCrossSectSurf")]
    public class DesignCrossSectSurf {
        
        private System.Collections.Generic.List<CrossSectPnt> _crossSectPnt;
        
        private System.Collections.Generic.List<Feature> _feature;
        
        public DesignCrossSectSurf() {
            this._crossSectPnt = new System.Collections.Generic.List<CrossSectPnt>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CrossSectPnt")]
        public System.Collections.Generic.List<CrossSectPnt> CrossSectPnt {
            get {
                return this._crossSectPnt;
            }
            private set {
                this._crossSectPnt = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CrossSectPntSpecified {
            get {
                return (this.CrossSectPnt.Count != 0);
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public StateType StateValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool StateValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public StateType? State {
            get {
                if (this.StateValueSpecified) {
                    return StateValue;
                }
                else {
                    return default(StateType?);
                }
            }
            set {
                StateValue = value.GetValueOrDefault();
                StateValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("side")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public SideofRoadType SideValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool SideValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SideofRoadType? Side {
            get {
                if (this.SideValueSpecified) {
                    return SideValue;
                }
                else {
                    return default(SideofRoadType?);
                }
            }
            set {
                SideValue = value.GetValueOrDefault();
                SideValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("material")]
        public string Material {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("closedArea")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ClosedAreaValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ClosedAreaValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool? ClosedArea {
            get {
                if (this.ClosedAreaValueSpecified) {
                    return ClosedAreaValue;
                }
                else {
                    return default(bool?);
                }
            }
            set {
                ClosedAreaValue = value.GetValueOrDefault();
                ClosedAreaValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("typicalThickness")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double TypicalThicknessValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool TypicalThicknessValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? TypicalThickness {
            get {
                if (this.TypicalThicknessValueSpecified) {
                    return TypicalThicknessValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                TypicalThicknessValue = value.GetValueOrDefault();
                TypicalThicknessValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("typicalWidth")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double TypicalWidthValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool TypicalWidthValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? TypicalWidth {
            get {
                if (this.TypicalWidthValueSpecified) {
                    return TypicalWidthValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                TypicalWidthValue = value.GetValueOrDefault();
                TypicalWidthValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("area")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double AreaValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool AreaValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? Area {
            get {
                if (this.AreaValueSpecified) {
                    return AreaValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                AreaValue = value.GetValueOrDefault();
                AreaValueSpecified = value.HasValue;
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
