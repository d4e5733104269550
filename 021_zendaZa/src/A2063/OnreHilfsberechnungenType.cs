namespace A2063 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("onre-hilfsberechnungen.type", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OnreHilfsberechnungenType {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<OnreHilfsberechnungenTypeZeile> _zeile;
        
        public OnreHilfsberechnungenType() {
            this._zeile = new System.Collections.Generic.List<OnreHilfsberechnungenTypeZeile>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("zeile")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<OnreHilfsberechnungenTypeZeile> Zeile {
            get {
                return this._zeile;
            }
            private set {
                this._zeile = value;
            }
        }
    }
}
