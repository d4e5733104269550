namespace LandXML1_2 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("RedVerticalObservation", AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("RedVerticalObservation")]
    public class RedVerticalObservation {
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.Generic.List<FieldNote> _fieldNote;
        
        [System.Xml.Serialization.XmlIgnore()]
        private System.Collections.Generic.List<Feature> _feature;
        
        [System.Xml.Serialization.XmlElementAttribute("FieldNote")]
        public System.Collections.Generic.List<FieldNote> FieldNote {
            get {
                return this._fieldNote;
            }
            private set {
                this._fieldNote = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FieldNoteSpecified {
            get {
                return (this.FieldNote.Count != 0);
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Desc {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string Name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        public string State {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("oID")]
        public string Oid {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("purpose")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public PurposeType PurposeValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool PurposeValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PurposeType? Purpose {
            get {
                if ((this.PurposeValueSpecified == true)) {
                    return this.PurposeValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.PurposeValue = value.GetValueOrDefault();
                this.PurposeValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("setupID")]
        public string SetupId {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("date", DataType="date")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public System.DateTime DateValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool DateValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime? Date {
            get {
                if ((this.DateValueSpecified == true)) {
                    return this.DateValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.DateValue = value.GetValueOrDefault();
                this.DateValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("equipmentUsed")]
        public string EquipmentUsed {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("height")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double HeightValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool HeightValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? Height {
            get {
                if ((this.HeightValueSpecified == true)) {
                    return this.HeightValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.HeightValue = value.GetValueOrDefault();
                this.HeightValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("verticalAdjustment")]
        public string VerticalAdjustment {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("verticalFix")]
        public string VerticalFix {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("geosphoid")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double GeosphoidValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool GeosphoidValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? Geosphoid {
            get {
                if ((this.GeosphoidValueSpecified == true)) {
                    return this.GeosphoidValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.GeosphoidValue = value.GetValueOrDefault();
                this.GeosphoidValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("gsDatum")]
        public string GsDatum {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("gsModel")]
        public string GsModel {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("gsMethod")]
        public string GsMethod {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("originMark")]
        public string OriginMark {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("verticalDatum")]
        public string VerticalDatum {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("localUncertainity")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double LocalUncertainityValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool LocalUncertainityValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? LocalUncertainity {
            get {
                if ((this.LocalUncertainityValueSpecified == true)) {
                    return this.LocalUncertainityValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.LocalUncertainityValue = value.GetValueOrDefault();
                this.LocalUncertainityValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("class")]
        public string Class {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("order")]
        public string Order {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("positionalUncertainity")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public double PositionalUncertainityValue {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool PositionalUncertainityValueSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? PositionalUncertainity {
            get {
                if ((this.PositionalUncertainityValueSpecified == true)) {
                    return this.PositionalUncertainityValue;
                }
                else {
                    return null;
                }
            }
            set {
                this.PositionalUncertainityValue = value.GetValueOrDefault();
                this.PositionalUncertainityValueSpecified = value.HasValue;
            }
        }

        public RedVerticalObservation()
        {
            this._fieldNote = new System.Collections.Generic.List<FieldNote>();
            this._feature = new System.Collections.Generic.List<Feature>();
        }
    }
}
