namespace A2063 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PlParameterlisteTypeParametersetZuordnungenFunktionen", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class PlParameterlisteTypeParametersetZuordnungenFunktionen {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<EkZuordnungUeberschriftType> _funktion;

        public PlParameterlisteTypeParametersetZuordnungenFunktionen() {
            this._funktion = new System.Collections.Generic.List<EkZuordnungUeberschriftType>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("funktion")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<EkZuordnungUeberschriftType> Funktion { 
            get {
                return this._funktion;
            }
            private set {
                this._funktion = value;
            }
        }
    }
}
