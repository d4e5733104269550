namespace A2063 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PiktogrammtabelleGroupPiktogrammtabelle", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class PiktogrammtabelleGroupPiktogrammtabelle {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<PiktogrammtabelleGroupPiktogrammtabellePiktogramm> _piktogramm;

        public PiktogrammtabelleGroupPiktogrammtabelle() {
            this._piktogramm = new System.Collections.Generic.List<PiktogrammtabelleGroupPiktogrammtabellePiktogramm>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("piktogramm")]
        public System.Collections.Generic.List<PiktogrammtabelleGroupPiktogrammtabellePiktogramm> Piktogramm { 
            get {
                return this._piktogramm;
            }
            private set {
                this._piktogramm = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PiktogrammSpecified {
            get {
                return (this.Piktogramm.Count != 0);
            }
        }
    }
}
