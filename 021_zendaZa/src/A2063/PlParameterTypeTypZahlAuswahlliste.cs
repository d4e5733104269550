namespace A2063 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1164.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PlParameterTypeTypZahlAuswahlliste", Namespace="http://www.oenorm.at/schema/A2063/2021-03-01", AnonymousType=true)]
    public class PlParameterTypeTypZahlAuswahlliste {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<PlParameterTypeTypZahlAuswahllisteWert> _wert;

        public PlParameterTypeTypZahlAuswahlliste() {
            this._wert = new System.Collections.Generic.List<PlParameterTypeTypZahlAuswahllisteWert>();
        }

        [System.Xml.Serialization.XmlElementAttribute("wert")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public System.Collections.Generic.List<PlParameterTypeTypZahlAuswahllisteWert> Wert { 
            get {
                return this._wert;
            }
            private set {
                this._wert = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("benutzerdefiniert")]
        public object Benutzerdefiniert { get; set; }
    }
}
