namespace A2063 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PlParameterlisteTypeParametersetZuordnungenBauprodukte", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class PlParameterlisteTypeParametersetZuordnungenBauprodukte {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<EkZuordnungUeberschriftType> _bauprodukt;

        public PlParameterlisteTypeParametersetZuordnungenBauprodukte() {
            this._bauprodukt = new System.Collections.Generic.List<EkZuordnungUeberschriftType>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("bauprodukt")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<EkZuordnungUeberschriftType> Bauprodukt { 
            get {
                return this._bauprodukt;
            }
            private set {
                this._bauprodukt = value;
            }
        }
    }
}
