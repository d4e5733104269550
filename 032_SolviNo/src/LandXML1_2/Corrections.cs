using System.Collections.Generic;
using System.Xml.Serialization;

namespace LandXML1_2 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1181.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Corrections", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Corrections")]
    public class Corrections {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<FieldNote> _fieldNote;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<Feature> _feature;
        
        public Corrections() {
            this._fieldNote = new List<FieldNote>();
            this._feature = new List<Feature>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FieldNote")]
        public List<FieldNote> FieldNote {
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
        public List<Feature> Feature {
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("refractionCoefficient")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double RefractionCoefficientValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool RefractionCoefficientValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? RefractionCoefficient {
            get {
                if ((this.RefractionCoefficientValueSpecified == true))
                {
                    return this.RefractionCoefficientValue;
                }
                else {
                    return new System.Nullable<double>();
                }
            }
            set {
                this.RefractionCoefficientValue = value.GetValueOrDefault();
                this.RefractionCoefficientValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("applyRefractionCoefficient")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ApplyRefractionCoefficientValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ApplyRefractionCoefficientValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool? ApplyRefractionCoefficient {
            get {
                if ((this.ApplyRefractionCoefficientValueSpecified == true)) {
                    return this.ApplyRefractionCoefficientValue;
                }
                else {
                    return new System.Nullable<bool>();
                }
            }
            set {
                this.ApplyRefractionCoefficientValue = value.GetValueOrDefault();
                this.ApplyRefractionCoefficientValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("sphericity")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double SphericityValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool SphericityValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? Sphericity {
            get {
                if ((this.SphericityValueSpecified == true))
                {
                    return this.SphericityValue;
                }
                else {
                    return new System.Nullable<double>();
                }
            }
            set {
                this.SphericityValue = value.GetValueOrDefault();
                this.SphericityValueSpecified = value.HasValue;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("prismEccentricity")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public double PrismEccentricityValue { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool PrismEccentricityValueSpecified { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double? PrismEccentricity {
            get {
                if ((this.PrismEccentricityValueSpecified == true)) {
                    return this.PrismEccentricityValue;
                }
                else {
                    return new System.Nullable<double>();
                }
            }
            set {
                this.PrismEccentricityValue = value.GetValueOrDefault();
                this.PrismEccentricityValueSpecified = value.HasValue;
            }
        }
    }
}
