namespace LandXML1_2 {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Xml;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DataPoints", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("DataPoints")]
    [System.ComponentModel.DescriptionAttribute("The sub element PntList3D is group of points is defined by a 3D north/east/el" +
        "ev list of points that define the geometry.")]
    public class DataPoints {
        
        private System.Collections.Generic.List<string> _pntList3D;
        
        private System.Collections.Generic.List<Feature> _feature;
        
        private string[] _text;
        
        public DataPoints() {
            this._pntList3D = new System.Collections.Generic.List<string>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PntList3D")]
        public System.Collections.Generic.List<string> PntList3D {
            get {
                return this._pntList3D;
            }
            private set {
                this._pntList3D = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PntList3DSpecified {
            get {
                return (this.PntList3D.Count != 0);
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("code")]
        public string Code {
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("pntRef")]
        public string PntRef {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("pointGeometry")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public PointGeometryType PointGeometryValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool PointGeometryValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PointGeometryType? PointGeometry {
            get {
                if (this.PointGeometryValueSpecified) {
                    return PointGeometryValue;
                }
                else {
                    return default(PointGeometryType?);
                }
            }
            set {
                PointGeometryValue = value.GetValueOrDefault();
                PointGeometryValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("DTMAttribute")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public DtmAttributeType DtmAttributeValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DtmAttributeValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DtmAttributeType? DtmAttribute {
            get {
                if (this.DtmAttributeValueSpecified) {
                    return DtmAttributeValue;
                }
                else {
                    return default(DtmAttributeType?);
                }
            }
            set {
                DtmAttributeValue = value.GetValueOrDefault();
                DtmAttributeValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this._text;
            }
            set {
                this._text = value;
            }
        }
    }
}
