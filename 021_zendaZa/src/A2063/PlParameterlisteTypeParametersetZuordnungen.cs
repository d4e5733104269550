namespace A2063 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PlParameterlisteTypeParametersetZuordnungen", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class PlParameterlisteTypeParametersetZuordnungen {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<EkZuordnungUeberschriftType> _funktionen;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<EkZuordnungUeberschriftType> _bauprodukte;

        public PlParameterlisteTypeParametersetZuordnungen() {
            this._funktionen = new System.Collections.Generic.List<EkZuordnungUeberschriftType>();
            this._bauprodukte = new System.Collections.Generic.List<EkZuordnungUeberschriftType>();
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("funktionen")]
        [System.Xml.Serialization.XmlArrayItemAttribute("funktion", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public System.Collections.Generic.List<EkZuordnungUeberschriftType> Funktionen { 
            get {
                return this._funktionen;
            }
            private set {
                this._funktionen = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FunktionenSpecified {
            get {
                return (this.Funktionen.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("bauprodukte")]
        [System.Xml.Serialization.XmlArrayItemAttribute("bauprodukt", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
        public System.Collections.Generic.List<EkZuordnungUeberschriftType> Bauprodukte { 
            get {
                return this._bauprodukte;
            }
            private set {
                this._bauprodukte = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BauprodukteSpecified {
            get {
                return (this.Bauprodukte.Count != 0);
            }
        }
    }
}
