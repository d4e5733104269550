namespace LandXML1_2 {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Xml;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Definition", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Definition")]
    [System.ComponentModel.DescriptionAttribute("The collection of faces and points that defined the surface.")]
    public class Definition {
        
        private System.Collections.Generic.List<P> _pnts;
        
        private System.Collections.Generic.List<Faces> _faces;
        
        private System.Collections.Generic.List<Feature> _feature;
        
        public Definition() {
            this._pnts = new System.Collections.Generic.List<P>();
            this._faces = new System.Collections.Generic.List<Faces>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("Pnts")]
        [System.Xml.Serialization.XmlArrayItemAttribute("P")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<P> Pnts {
            get {
                return this._pnts;
            }
            private set {
                this._pnts = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Faces")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<Faces> Faces {
            get {
                return this._faces;
            }
            private set {
                this._faces = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("surfType")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public SurfTypeEnum SurfType {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("area2DSurf")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double Area2DSurfValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool Area2DSurfValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? Area2DSurf {
            get {
                if (this.Area2DSurfValueSpecified) {
                    return Area2DSurfValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                Area2DSurfValue = value.GetValueOrDefault();
                Area2DSurfValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("area3DSurf")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double Area3DSurfValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool Area3DSurfValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? Area3DSurf {
            get {
                if (this.Area3DSurfValueSpecified) {
                    return Area3DSurfValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                Area3DSurfValue = value.GetValueOrDefault();
                Area3DSurfValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("elevMax")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double ElevMaxValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ElevMaxValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? ElevMax {
            get {
                if (this.ElevMaxValueSpecified) {
                    return ElevMaxValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                ElevMaxValue = value.GetValueOrDefault();
                ElevMaxValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("elevMin")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double ElevMinValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ElevMinValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? ElevMin {
            get {
                if (this.ElevMinValueSpecified) {
                    return ElevMinValue;
                }
                else {
                    return default(double?);
                }
            }
            set {
                ElevMinValue = value.GetValueOrDefault();
                ElevMinValueSpecified = value.HasValue;
            }
        }
    }
}
