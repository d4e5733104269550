namespace A2063 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("pl-parameterliste.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    public class PlParameterlisteType {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<PiktogrammtabelleGroupPiktogrammtabellePiktogramm> _piktogrammtabelle;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<PlParameterlisteTypeParameterset> _parameterset;

        public PlParameterlisteType() {
            this._piktogrammtabelle = new System.Collections.Generic.List<PiktogrammtabelleGroupPiktogrammtabellePiktogramm>();
            this._parameterset = new System.Collections.Generic.List<PlParameterlisteTypeParameterset>();
        }

        [System.Xml.Serialization.XmlElementAttribute("kenndaten")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public PlParameterlistenkenndatenType Kenndaten { get; set; }
        
        [System.Xml.Serialization.XmlArrayAttribute("piktogrammtabelle")]
        [System.Xml.Serialization.XmlArrayItemAttribute("piktogramm", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public System.Collections.Generic.List<PiktogrammtabelleGroupPiktogrammtabellePiktogramm> Piktogrammtabelle { 
            get {
                return this._piktogrammtabelle;
            }
            private set {
                this._piktogrammtabelle = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PiktogrammtabelleSpecified {
            get {
                return (this.Piktogrammtabelle.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("parameterset")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<PlParameterlisteTypeParameterset> Parameterset { 
            get {
                return this._parameterset;
            }
            private set {
                this._parameterset = value;
            }
        }
    }
}
